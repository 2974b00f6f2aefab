-- Stand-in for the database of a WordPress site: the six WordPress tables that WP.GatherExpert reads
-- and writes, with only the columns it uses, and a few rows. Not the schema of WordPress itself.
-- Loaded by stubs/wordpress-db (utf8mb4 client) and by the tests.

CREATE TABLE wp_users (
  ID bigint(20) unsigned NOT NULL AUTO_INCREMENT,
  user_login varchar(60) NOT NULL DEFAULT '',
  display_name varchar(250) NOT NULL DEFAULT '',
  user_activation_key varchar(255) NOT NULL DEFAULT '',
  user_status int(11) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE wp_terms (
  term_id bigint(20) unsigned NOT NULL AUTO_INCREMENT,
  name varchar(200) NOT NULL DEFAULT '',
  PRIMARY KEY (term_id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE wp_term_taxonomy (
  term_taxonomy_id bigint(20) unsigned NOT NULL AUTO_INCREMENT,
  term_id bigint(20) unsigned NOT NULL DEFAULT 0,
  taxonomy varchar(32) NOT NULL DEFAULT '',
  PRIMARY KEY (term_taxonomy_id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE wp_term_relationships (
  object_id bigint(20) unsigned NOT NULL DEFAULT 0,
  term_taxonomy_id bigint(20) unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (object_id, term_taxonomy_id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE wp_options (
  option_id bigint(20) unsigned NOT NULL AUTO_INCREMENT,
  option_name varchar(191) NOT NULL DEFAULT '',
  option_value longtext NOT NULL,
  PRIMARY KEY (option_id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE wp_posts (
  ID bigint(20) unsigned NOT NULL AUTO_INCREMENT,
  post_author bigint(20) unsigned NOT NULL DEFAULT 0,
  post_date datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  post_date_gmt datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  post_content longtext NOT NULL,
  post_title text NOT NULL,
  post_modified datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  post_modified_gmt datetime NOT NULL DEFAULT '0000-00-00 00:00:00',
  guid varchar(255) NOT NULL DEFAULT '',
  post_type varchar(20) NOT NULL DEFAULT 'post',
  PRIMARY KEY (ID)
) DEFAULT CHARSET=utf8mb4;

INSERT INTO wp_users (ID, user_login, display_name, user_activation_key, user_status) VALUES
  (1, 'admin', '管理员', '', 0),
  (2, 'editor', '编辑小王', '', 0),
  (3, 'pending', '待激活用户', '1700000000:abcdef', 0);

INSERT INTO wp_terms (term_id, name) VALUES
  (1, '未分类'),
  (2, '新闻'),
  (3, '标签甲');

INSERT INTO wp_term_taxonomy (term_taxonomy_id, term_id, taxonomy) VALUES
  (1, 1, 'category'),
  (2, 2, 'category'),
  (3, 3, 'post_tag');

INSERT INTO wp_options (option_name, option_value) VALUES
  ('siteurl', 'http://localhost/wordpress'),
  ('blogname', '我的博客'),
  ('blogdescription', '又一个WordPress站点');
